/*
 * Wraps six stored procedures, each named like its method and run on the given connection inside
 * the caller's transaction. The four write methods bind their inputs, run the procedure through a
 * data reader, close it, and then copy the outputs @blad (smallint) and @info (varchar 250) into
 * the caller's ref variables. pTowarPartia also returns @partia_id. The two list methods use
 * SqlDataAdapter to return a DataTable. Each call creates and disposes its own SqlCommand and
 * nothing is kept between calls, so the caller controls ordering only through which transaction
 * the calls share.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class TowarPartia
    {
        public static void pTowarPartia(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, 
            long towar_id, long magazyn_id, decimal ilosc, decimal cena, DateTime data, ref long partia_id, ref short blad, ref string info) 
        {
            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarPartia";
                // SqlClient refuses to execute a command on a connection with a pending local
                // transaction unless the command carries that transaction, so every method here
                // sets it before running.
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@towar_id", towar_id);
                thisCommand.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                thisCommand.Parameters.AddWithValue("@ilosc", ilosc);
                thisCommand.Parameters.AddWithValue("@cena", cena);
                thisCommand.Parameters.AddWithValue("@data", data);
                thisCommand.Parameters.Add("@partia_id", SqlDbType.BigInt);
                thisCommand.Parameters["@partia_id"].Direction = ParameterDirection.Output;
                thisCommand.Parameters.Add("@blad", SqlDbType.SmallInt); 
                thisCommand.Parameters["@blad"].Direction = ParameterDirection.Output; 
                // The size of 250 caps the message, so a longer text from the procedure comes back
                // cut to 250 characters.
                thisCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                thisCommand.Parameters["@info"].Direction = ParameterDirection.Output; 
                using (SqlDataReader reader = thisCommand.ExecuteReader())
                {
                    // The row read here is not used; only the output parameters carry the result.
                    reader.Read();
                    reader.Close();
                }
                partia_id = (long)thisCommand.Parameters["@partia_id"].Value;
                blad = (short)thisCommand.Parameters["@blad"].Value;
                info = (string)thisCommand.Parameters["@info"].Value;
            }
        }

        public static void pTowarPartiaRebuild(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dTowar, string usr_ins, long usr_id,
            ref short blad, ref string info)
        {
            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarPartiaRebuild";
                thisCommand.Transaction = transakcja;
                // A null or empty dTowar is not sent at all, so the procedure sees @dTowar at its
                // own default rather than receiving a table from the client.
                if (dTowar != null && dTowar.Count > 0)
                {
                    SqlParameter param = thisCommand.Parameters.AddWithValue("@dTowar", dTowar);
                    param.TypeName = "dbo.dDane";
                    // SqlDbType is set to Structured after AddWithValue, which replaces the
                    // inferred type. TypeName must name the server-side table type for the value
                    // to bind.
                    param.SqlDbType = SqlDbType.Structured;
                }
                thisCommand.Parameters.AddWithValue("@usr_ins", usr_ins);
                thisCommand.Parameters.AddWithValue("@usr_id", usr_id);
                thisCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                thisCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                thisCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                thisCommand.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = thisCommand.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)thisCommand.Parameters["@blad"].Value;
                info = (string)thisCommand.Parameters["@info"].Value;
            }
        }


        public static void pTowarPartiaMSkl(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long magazyn_id, long dokmag_poz_id, long dokprz_poz_id, long towar_id, long partia_id, DDaneDod dPozycje, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarPartiaMSkl";
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                thisCommand.Parameters.AddWithValue("@dokmag_poz_id", dokmag_poz_id);
                thisCommand.Parameters.AddWithValue("@dokprz_poz_id", dokprz_poz_id);
                thisCommand.Parameters.AddWithValue("@towar_id", towar_id);
                thisCommand.Parameters.AddWithValue("@partia_id", partia_id);
                if (dPozycje != null && dPozycje.Count > 0)
                {
                    SqlParameter param = thisCommand.Parameters.AddWithValue("@dPozycje", dPozycje);
                    param.TypeName = "dbo.dDaneDod";
                    param.SqlDbType = SqlDbType.Structured;
                }
                thisCommand.Parameters.AddWithValue("@usr_ins", usr_ins);
                thisCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                thisCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                thisCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                thisCommand.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = thisCommand.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)thisCommand.Parameters["@blad"].Value;
                info = (string)thisCommand.Parameters["@info"].Value;
            }
        }

        public static void pTowarPartiaCechaEdit(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long partia_id, string cecha, DateTime? cechad, string usr_edit, ref short blad, ref string info)
        {
            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarPartiaCechaEdit";
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@partia_id", partia_id);
                thisCommand.Parameters.AddWithValue("@cecha", cecha);
                // A nullable with no value is replaced by DBNull.Value, because a parameter whose
                // Value is null is not sent at all and the procedure would then treat it as
                // missing or use its default.
                if (cechad.HasValue)
                    thisCommand.Parameters.AddWithValue("@cechad", cechad);
                else
                    thisCommand.Parameters.AddWithValue("@cechad", DBNull.Value);
                thisCommand.Parameters.AddWithValue("@usr_edit", usr_edit);
                thisCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                thisCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                thisCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                thisCommand.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = thisCommand.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                partia_id = (long)thisCommand.Parameters["@partia_id"].Value;
                blad = (short)thisCommand.Parameters["@blad"].Value;
                info = (string)thisCommand.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Fills a DataTable from the first result set of pTowarPartiaMSkl_lst, using the three ids
        /// as filters. SqlDataAdapter.Fill opens the connection if it is closed and closes it
        /// again, and leaves an already open connection open. When no rows match, the table still
        /// receives the columns of the result set.
        /// </summary>
        public static DataTable pTowarPartiaMSkl_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, 
            long obiekt_id, long doknag_id, long dokpoz_id)
        {
            DataTable dataTable = new DataTable();

            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pTowarPartiaMSkl_lst";
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                thisCommand.Parameters.AddWithValue("@doknag_id", doknag_id);
                thisCommand.Parameters.AddWithValue("@dokpoz_id", dokpoz_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(thisCommand))
                {
                    adapter.Fill(dataTable);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Uses the same adapter pattern for pMagazynMSklLista, keyed only by magazyn_id. The
        /// returned table has whatever columns the procedure selects.
        /// </summary>
        public static DataTable pMagazynMSklLista(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long magazyn_id)
        {
            DataTable dataTable = new DataTable();

            using (SqlCommand thisCommand = connection.CreateCommand())
            {
                thisCommand.CommandType = CommandType.StoredProcedure;
                thisCommand.CommandText = "pMagazynMSklLista";
                thisCommand.Transaction = transakcja;
                thisCommand.Parameters.AddWithValue("@magazyn_id", magazyn_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(thisCommand))
                {
                    adapter.Fill(dataTable);
                }
            }

            return dataTable;
        }


    }
}
