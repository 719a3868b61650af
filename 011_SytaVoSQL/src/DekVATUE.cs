using System;

using System.Data.SqlClient;
using System.Data;

using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Static wrappers for the EU VAT summary declaration procedures. Every write method reports
    /// failure through the blad and info output parameters rather than by throwing, so the caller
    /// must check blad.
    /// </summary>
    public class DekVATUE
    {
        #region PROCEDURY

        /// <summary>
        /// Wywołanie procedury pDekVatUE_del  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <param name="tryb"></param>
        /// <param name="usr_id"></param>
        /// <param name="usr_del"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pDekVatUE_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_ue_id, Int16 tryb, long usr_id, String usr_del, ref Int16 blad, ref string info)
        {
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Deletes a declaration. The procedure interprets tryb; this method passes it on
                // unchanged.
                cmd.CommandText = "pDekVatUE_del";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dekvat_ue_id", dekvat_ue_id);
                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                // Output parameters are declared with no value and are filled in by the procedure.
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // The reader is read once and then closed so that the output parameters become
                    // available. They are not filled while the reader is open.
                    r.Read();

                    r.Close();
                }

                // odbieramy zmienne
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUE_close  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="tryb"></param>
        /// <param name="DokNag"></param>
        /// <param name="usr_id"></param>
        /// <param name="usr_ins"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pDekVatUE_close(RalberiaSQLConnection connection, SqlTransaction transakcja, Int16 tryb, SytaVo.SQL.Typy.DDane DokNag, long usr_id, String usr_ins, ref Int16 blad, ref string info)
        {
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Closes the declarations whose ids are listed in DokNag, passed as a table-valued
                // parameter.
                cmd.CommandText = "pDekVatUE_close";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@tryb", tryb);

                // The table parameter is added only when it has rows. If DokNag is null or empty,
                // @DokNag is left out completely and the procedure falls back to its own default
                // for it.
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter param;

                    param = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    // TypeName must name the server's table type exactly. The columns of DDane
                    // must match dbo.dDane in number, order and type, otherwise the call fails
                    // when it runs.
                    param.TypeName = "dbo.dDane";
                    // AddWithValue cannot infer a type for a table argument, so Structured is set
                    // here explicitly.
                    param.SqlDbType = SqlDbType.Structured;
                }

                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // Reading and closing the reader here is what allows @blad and @info to be
                    // read afterwards.
                    r.Read();

                    r.Close();
                }

                // odbieramy zmienne
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUE_close_undo  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="tryb"></param>
        /// <param name="DokNag"></param>
        /// <param name="usr_id"></param>
        /// <param name="usr_ins"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pDekVatUE_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, Int16 tryb, SytaVo.SQL.Typy.DDane DokNag, long usr_id, String usr_ins, ref Int16 blad, ref string info)
        {
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Undoes a close for the declarations in DokNag. The parameters are the same as
                // for pDekVatUE_close, including leaving out @DokNag when the list is null or
                // empty.
                cmd.CommandText = "pDekVatUE_close_undo";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@tryb", tryb);

                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter param;

                    // The same table-parameter rules as for closing apply here. The schema of
                    // dbo.dDane is shared by both procedures.
                    param = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = SqlDbType.Structured;
                }

                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();

                    r.Close();
                }

                // odbieramy zmienne
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUE_kor  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <param name="dekvat_ue_id_kor"></param>
        /// <param name="tryb"></param>
        /// <param name="usr_id"></param>
        /// <param name="usr_ins"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pDekVatUE_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dekvat_ue_id, long dekvat_ue_id_kor, Int16 tryb, long usr_id, String usr_ins, ref Int16 blad, ref string info)
        {
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Creates a correction of declaration dekvat_ue_id_kor. The id of the new
                // declaration is returned through the ref argument.
                cmd.CommandText = "pDekVatUE_kor";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.Add("@dekvat_ue_id", SqlDbType.BigInt);
                // This parameter is Output only, not InputOutput. Whatever value the caller passes
                // in dekvat_ue_id is never sent and is always overwritten.
                cmd.Parameters["@dekvat_ue_id"].Direction = ParameterDirection.Output;

                cmd.Parameters.AddWithValue("@dekvat_ue_id_kor", dekvat_ue_id_kor);
                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // The reader must be closed before @dekvat_ue_id can be read.
                    r.Read();

                    r.Close();
                }

                // odbieramy zmienne
                dekvat_ue_id = (long)cmd.Parameters["@dekvat_ue_id"].Value;

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUE_lst  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <returns></returns>
        public static DataTable pDekVatUE_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_ue_id)
        {
            // jako wynik przyjmujemy DataTable
            DataTable res = new DataTable();
            
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Lists declarations. The value of dekvat_ue_id is passed through as given, and
                // what it selects is decided by the procedure.
                cmd.CommandText = "pDekVatUE_lst";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dekvat_ue_id", dekvat_ue_id);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUEPoz  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_poz_id"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <param name="czy_towar_dostawa"></param>
        /// <param name="czy_towar_nabycie"></param>
        /// <param name="czy_usluga_dostawa"></param>
        /// <param name="czy_trojstronna"></param>
        /// <param name="kontrahent_id"></param>
        /// <param name="kontrahent"></param>
        /// <param name="kontrahent_kraj"></param>
        /// <param name="kontrahent_nip"></param>
        /// <param name="wartosc"></param>
        /// <param name="usr_ins"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pDekVatUEPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dekvat_ue_poz_id, long dekvat_ue_id, Boolean czy_towar_dostawa, 
            Boolean czy_towar_nabycie, Boolean czy_usluga_dostawa, Boolean czy_trojstronna, long kontrahent_id, String kontrahent, String kontrahent_kraj, String kontrahent_nip, 
            Decimal wartosc, String usr_ins, ref Int16 blad, ref string info)
        {            
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Adds or updates one item of a declaration. The item id is sent in and then
                // replaced with the id the procedure returns.
                cmd.CommandText = "pDekVatUEPoz";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dekvat_ue_poz_id", dekvat_ue_poz_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dekvat_ue_id", dekvat_ue_id);
                // The four flags are separate bits. Nothing here makes them mutually exclusive;
                // the procedure decides which combinations are valid.
                cmd.Parameters.AddWithValue("@czy_towar_dostawa", czy_towar_dostawa);
                cmd.Parameters.AddWithValue("@czy_towar_nabycie", czy_towar_nabycie);
                cmd.Parameters.AddWithValue("@czy_usluga_dostawa", czy_usluga_dostawa);
                cmd.Parameters.AddWithValue("@czy_trojstronna", czy_trojstronna);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                // A null string goes through AddWithValue with a null Value and so is not sent at
                // all; the procedure then uses its default or fails for lack of the parameter.
                // This applies to kontrahent, kontrahent_kraj, kontrahent_nip and usr_ins.
                cmd.Parameters.AddWithValue("@kontrahent", kontrahent);
                cmd.Parameters.AddWithValue("@kontrahent_kraj", kontrahent_kraj);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@wartosc", wartosc);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // The reader is closed before the InputOutput id and the error outputs are
                    // read, because they are not filled until then.
                    r.Read();

                    r.Close();
                }

                // odbieramy zmienne
                dekvat_ue_poz_id = (long)cmd.Parameters["@dekvat_ue_poz_id"].Value;

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUEPoz_del  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_poz_id"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <param name="usr_del"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pDekVatUEPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_ue_poz_id, long dekvat_ue_id, String usr_del, ref Int16 blad, ref string info)
        {
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Deletes one item. Both the item id and the declaration id are passed, so the
                // procedure can relate the item to the given declaration.
                cmd.CommandText = "pDekVatUEPoz_del";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dekvat_ue_poz_id", dekvat_ue_poz_id);
                cmd.Parameters.AddWithValue("@dekvat_ue_id", dekvat_ue_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();

                    r.Close();
                }

                // odbieramy zmienne
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Wywołanie procedury pDekVatUEPoz_lst  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_poz_id"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <returns></returns>
        public static DataTable pDekVatUEPoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_ue_poz_id, long dekvat_ue_id)
        {
            // jako wynik przyjmujemy DataTable
            DataTable res = new DataTable();
            
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Lists items, filtered by item id and declaration id. The procedure decides how
                // each filter is applied.
                cmd.CommandText = "pDekVatUEPoz_lst";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dekvat_ue_poz_id", dekvat_ue_poz_id);
                cmd.Parameters.AddWithValue("@dekvat_ue_id", dekvat_ue_id);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        /// <summary>
        /// Wywołanie procedury rDekVat_UE  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dekvat_ue_id"></param>
        /// <returns></returns>
        public static DataTable rDekVat_UE(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_ue_id)
        {
            // jako wynik przyjmujemy DataTable
            DataTable res = new DataTable();
            
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // Report data for one declaration. Only the first result set is loaded into the
                // DataTable.
                cmd.CommandText = "rDekVat_UE";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dekvat_ue_id", dekvat_ue_id);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        #endregion PROCEDURY
    }
}
